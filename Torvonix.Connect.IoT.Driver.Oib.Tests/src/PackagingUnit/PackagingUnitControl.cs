/*
 * This test acts as both sides of a packaging-unit request. It connects one site with the
 * PackagingUnit extension and registers a host handler for the request event, then calls the
 * extension's setup-center external control as a client. The handler answers by running a reply
 * command. The test checks that the returned unit holds the host's fields, that the quantity it
 * sent passes through unchanged, and it disconnects at the end.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.VisualStudio.TestTools.UnitTesting;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.PackagingUnit
{
    using PackagingUnit = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit;

    [TestClass]
    public class PackagingUnitControl
    {
        /// <summary>
        /// The setup center asks the driver's external control for a new packaging unit's data;
        /// the host answers the request event, and the unit comes back with the host's fields and
        /// the incoming ones it left alone.
        /// </summary>
        [TestMethod]
        public async Task NewPackagingUnitDataRequest_AnsweredByTheHost()
        {
            TestScenario scenario = await new TestScenario()
                                          .SetOneSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExtraConfiguration("localInterface", "127.0.0.1")
                                          .AddExtension("PackagingUnit", "OnePerEnterprise", "Enterprise")
                                          .Connect();

            // The handler is registered before the client call below. The result assertions depend
            // on the reply this handler sends.
            scenario.Driver.RegisterEvent("PackagingUnit.Event.NewPackagingUnitDataRequest", evt =>
            {
                var reply = new ExecuteCommand("PackagingUnit.Reply");
                // Internal.ReplyId is copied from the event's Internal.RequestId, which pairs this
                // reply with the request that raised the event.
                reply.Parameters.Add("Internal.ReplyId", evt.EventProperties["Internal.RequestId"]);
                reply.Parameters.Add("ResultState", 1);
                reply.Parameters.Add("ExternalControlResultMessage", "known reel");
                // The UID is built from the event's barcode, so "C-42" becomes "UID-C-42". The
                // assertion on it therefore also proves that the barcode reached the event.
                reply.Parameters.Add("UID", $"UID-{evt.EventProperties["PackagingUnit.Property.ComponentBarCode"]}");
                reply.Parameters.Add("BatchId", "B-7");
                // The reply command runs from inside the event handler.
                scenario.Driver.ExecuteCommand<bool>(reply);
            });

            // NewClient looks up the "SIPLACE.SetupCenter.ExternalControl" entry among the
            // services registered with the configuration server.
            var client = MockFeederInterlockingServer.NewClient<ISiplaceSetupCenterExternalControl>(scenario.ConfigurationServer.RegisteredServices, "SIPLACE.SetupCenter.ExternalControl");
            // One location is sent, with barcode "C-42" and quantity 5000. The reply sets no
            // quantity.
            List<ExternalControlResult> results = client.GetNewPackagingUnitData(new List<PackagingUnitLocation>
            {
                new PackagingUnitLocation { PackagingUnit = new PackagingUnit { ComponentBarcode = "C-42", Quantity = 5000 } }
            });

            Assert.AreEqual(1, results.Count);
            Assert.AreEqual(1, results[0].ResultState);
            // The first message is the text the host passed as ExternalControlResultMessage.
            Assert.AreEqual("known reel", results[0].Messages[0].Message);
            Assert.AreEqual("UID-C-42", results[0].PackagingUnit.UID);
            Assert.AreEqual("B-7", results[0].PackagingUnit.BatchId);
            // The quantity of 5000 comes from the request, not the reply, which shows that
            // incoming fields the host left alone are kept.
            Assert.AreEqual(5000, results[0].PackagingUnit.Quantity);

            // The extension's service host is closed, so it keeps no pool threads busy for the tests after.
            await scenario.Disconnect();
        }
    }
}

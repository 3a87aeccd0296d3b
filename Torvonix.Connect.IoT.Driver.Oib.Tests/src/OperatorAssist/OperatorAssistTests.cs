/*
 * These tests connect one site with several lines and load the OperatorAssist extension once per
 * enterprise. The first test finds the receiver service the extension registered with the
 * configuration server and calls it over WCF; it expects the connection check to succeed and the
 * assist list to be empty. The second sends a create-or-update command with only a description and
 * a priority, and expects it to be refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.OperatorAssist
{
    /// <summary>
    /// The OperatorAssist extension as the driver loads it, once per enterprise. Its assists go out
    /// through a message queue that nothing carries under Mono, so these tests reach it through the
    /// operator-assist source it hosts and through its commands' checks.
    /// </summary>
    [TestClass]
    public class OperatorAssistTests
    {
        /// <summary>
        /// Each test calls this helper, so every test gets its own fresh scenario and no state is
        /// shared between tests.
        /// </summary>
        private static async Task<TestScenario> Connect()
        {
            return await new TestScenario().SetOneSiteMultipleLines()
                                           .AddExtension("OperatorAssist", "OnePerEnterprise", "Enterprise")
                                           .ExpectConnectToBe(true)
                                           .Connect();
        }

        [TestMethod]
        public async Task Connect_RegistersTheSourceItHosts()
        {
            TestScenario scenario = await Connect();

            // Single throws on zero matches or on more than one, so a duplicate registration fails
            // the test as well.
            var registered = scenario.ConfigurationServer.RegisteredServices.Single(s => s.ServiceName == "OperatorAssistReceiver.ConnectIoT.Service");
            // The channel uses the first of the registration's MetadataEndpoints as its address,
            // over WSHttpBinding with no security.
            var source = new ChannelFactory<IOperatorAssistSource>(new WSHttpBinding(SecurityMode.None), new EndpointAddress(registered.MetadataEndpoints[0])).CreateChannel();
            // If the connection check throws, the test fails here, before the list is read.
            source.CheckConnectionState(new CheckConnectionStateRequest());
            // A freshly connected extension holds no assists, so the expected length is 0.
            // OperatorAssists must also be non-null for this line to pass.
            Assert.AreEqual(0, source.GetAllOperatorAssists(new GetAllOperatorAssistsRequest()).OperatorAssists.Length);
        }

        [TestMethod]
        public async Task CreateOrUpdate_WithoutLineStationOrLocation_IsRefused()
        {
            TestScenario scenario = await Connect();

            // The parameters set no line, station or location. Assert.ThrowsException checks for
            // the exact type AggregateException, so the inner error alone would not satisfy it.
            var error = Assert.ThrowsException<AggregateException>(() => scenario.Driver.ExecuteCommand<object>(new ExecuteCommand(
                "OperatorAssist.Command.CreateOrUpdateOperatorAssist",
                new Dictionary<string, object> { { "Description", "Refill the feeder" }, { "Priority", 2 } })));
            // StringAssert.Contains checks that the inner message includes "invalid
            // AssistLocation".
            StringAssert.Contains(error.InnerException.Message, "invalid AssistLocation");
        }
    }
}

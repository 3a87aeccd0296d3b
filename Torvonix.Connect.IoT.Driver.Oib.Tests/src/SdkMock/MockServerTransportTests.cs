using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.SdkMock
{
    [TestClass]
    public class MockServerTransportTests
    {
        /// <summary>
        /// The configuration-manager proxy reads the factory layout from a mock server on this
        /// machine, as the driver does on Connect, and a request with arguments reaches the
        /// server's filter.
        /// </summary>
        [TestMethod]
        public void ConfigurationManagerAnswersOverTcp()
        {
            var server = new MockConfigurationManager("127.0.0.1", 0);
            try
            {
                server.SetDefaultFactoryLayout();
                Session.CurrentSessionEndpoint = $"net.tcp://127.0.0.1:{server.Port}/Cyretix.As.Oib.ConfigurationManager";

                Assert.IsTrue(Session.CurrentSession.CheckAlive());
                var line = Session.CurrentSession.Enterprise.Sites[0].Areas[0].ProductionLines[0];
                Assert.AreEqual("Enterprise:Site1:Area1:ProductionLine1", line.Path);
                Assert.AreSame(line, line.WorkCells[0].Parent);
                Assert.AreEqual("Enterprise:Site1:Area1:ProductionLine1:Station1",
                    Session.CurrentSession.GetAllObjects("MachineId", "99000011").Single().Path);
            }
            finally
            {
                server.StopServer();
            }
        }

        /// <summary>
        /// A request the server cannot handle closes the connection without a reply; the caller
        /// gets an error instead of an empty answer.
        /// </summary>
        [TestMethod]
        public void FailedRequestRaisesCommunicationException()
        {
            var server = new MockConfigurationManager("127.0.0.1", 0);
            try
            {
                var client = new TcpSimpleClient($"net.tcp://127.0.0.1:{server.Port}/Cyretix.As.Oib.ConfigurationManager", 2000);
                Assert.ThrowsException<CommunicationException>(() => client.RequestJson<object>("NoSuchMethod"));
            }
            finally
            {
                server.StopServer();
            }
        }
    }
}

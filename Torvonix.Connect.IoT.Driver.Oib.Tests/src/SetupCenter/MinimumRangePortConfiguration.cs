/*
 * Tests how the driver picks the local TCP port on which the SetupCenter extension receives
 * eventing callbacks. Each test builds the same mock environment: a configuration manager with the
 * default factory layout, a mock eventing server one port above it, and a mock SetupCenter
 * service, with both services registered under "Enterprise". Each test then connects a MockDriver
 * with one SetupCenter extension whose settings vary only in callbackPortRange and callbackPort.
 * Tests that expect a connection read the subscription for the NotifyNew topic back from the mock
 * eventing service and compare its NotifyTo URI with the expected port. Some tests first occupy a
 * port with a TcpListener to force the driver to skip it or fail.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.SetupCenter
{
    [TestClass]
    public class MinimumRangePortConfiguration
    {
        /// <summary>
        /// Loopback address for the TcpListener instances that hold a port busy during Connect; it
        /// matches the "localInterface" passed to the driver.
        /// </summary>
        private IPAddress localAddr = IPAddress.Parse("127.0.0.1");

        /// <summary>
        /// Sets both callbackPortRange and callbackPort to 0 with callbackBasePort 20000, and
        /// expects the callback endpoint on 20500, 500 above the base.
        /// </summary>
        [TestMethod]
        public async Task DefaultExtensionPortConfiguration()
        {
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            // Loads the default factory layout so the driver finds an "Enterprise" entry to which
            // the mock services below can be attached.
            configurationServer.SetDefaultFactoryLayout();

            // The eventing server listens one port above the configuration manager, so the two
            // mocks do not compete for the same port.
            MockEventingWcfServer eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            configurationServer.RegisterMockService("Enterprise", eventing.GetServiceDescription());

            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());

            MockDriver driver = new MockDriver();
            // Guards against a driver that reports a connection before Connect is called, which
            // would make the later IsConnected check meaningless.
            Assert.IsFalse(driver.IsConnected, "Driver was already connected.");

            // The extension is loaded from this directory, so the "path" setting must point where
            // the driver itself expects its libraries.
            string libPath = driver.CalculatePossibleLibDirectory();

            // Only the "settings" entries differ between tests, and the port assertions depend
            // only on "callbackPortRange" and "callbackPort".
            var extensions = new List<object>() {
                new Dictionary<string, object>() {
                    {"name", "SetupCenter" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>() {
                        { "enableMode", "OnePerEnterprise"},
                        {"callbackPortRange", 0 },
                        {"callbackPort", 0},
                        { "statusReplyTimeout", 30000}
                    } }
                },
            };

            // Connect is awaited, so the subscription is expected to exist once it returns.
            await driver.Connect(new Dictionary<string, object>() {
                { "sdkVersion", "Test" },
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 20000 },
                { "extensions", extensions.ToArray() }
            });

            Assert.IsTrue(driver.IsConnected, "Driver couldn't connect.");

            // The mock eventing service records the subscriptions the extension made during
            // Connect, and the NotifyNew topic identifies the SetupCenter callback subscription.
            var subscriptions = eventing.Service.GetSubscriptions(new Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor()
            {
                Topic = "SIPLACE:OIB:SetupCenter:NotifyNew"
            });

            // Only the first matching subscription is checked, and the whole URI must match: host,
            // port and service path.
            Assert.IsTrue(subscriptions.FirstOrDefault().Delivery.NotifyTo.Uri.ToString().Equals(
                "net.tcp://127.0.0.1:20500/SetupCenterReceiver.ConnectIoT.Service"));
        }

        /// <summary>
        /// Sets callbackBasePort 10000 plus a range chosen so that the sum hits a port that is
        /// already taken, and expects the driver to move on to the next port.
        /// </summary>
        [TestMethod]
        public async Task DefinedExtensionMinimumCallBackPort()
        {
            string ip = "127.0.0.1";
            // Next's upper bound is exclusive, so port lies in 10000–19999 and port + 1 stays
            // within 20000.
            int port = new Random().Next(10000, 20000);

            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            MockEventingWcfServer eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            configurationServer.RegisterMockService("Enterprise", eventing.GetServiceDescription());

            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());

            MockDriver driver = new MockDriver();
            Assert.IsFalse(driver.IsConnected, "Driver was already connected.");

            string libPath = driver.CalculatePossibleLibDirectory();

            // With callbackBasePort 10000, a range of port - 10000 makes base plus range equal
            // port; for example, port 12345 gives range 2345, and 10000 + 2345 = 12345.
            var extensions = new List<object>() {
                new Dictionary<string, object>() {
                    {"name", "SetupCenter" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>() {
                        { "enableMode", "OnePerEnterprise"},
                        { "callbackPortRange", port - 10000 },
                        { "callbackPort", 0},
                        { "statusReplyTimeout", 30000}
                    } }
                },
            };

            // Holding the computed port open makes it unavailable while the driver chooses its
            // callback port; it must be started before Connect to have any effect.
            TcpListener tcp = new TcpListener(localAddr, port);
            tcp.Start();

            await driver.Connect(new Dictionary<string, object>() {
                { "sdkVersion", "Test" },
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 10000 },
                { "extensions", extensions.ToArray() }
            });

            // The listener is released only after Connect, so the port stays busy for the whole
            // port selection.
            tcp.Stop();

            Assert.IsTrue(driver.IsConnected, "Driver couldn't connect.");

            var subscriptions = eventing.Service.GetSubscriptions(new Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor()
            {
                Topic = "SIPLACE:OIB:SetupCenter:NotifyNew"
            });

            // Because the computed port was taken, the expected endpoint is one above it; in the
            // example, 12346.
            Assert.IsTrue(subscriptions.FirstOrDefault().Delivery.NotifyTo.Uri.ToString().Equals(
                $"net.tcp://{ip}:{port + 1}/SetupCenterReceiver.ConnectIoT.Service"));
        }

        /// <summary>
        /// An explicit callbackPort with a zero range is expected to be used as given, regardless
        /// of callbackBasePort.
        /// </summary>
        [TestMethod]
        public async Task DefinedExtensionCallBackPort()
        {
            string ip = "127.0.0.1";
            // No listener holds this port, so the driver can bind the exact value, and the
            // assertion expects port itself with no offset.
            int port = new Random().Next(10000, 20000);

            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            MockEventingWcfServer eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            configurationServer.RegisterMockService("Enterprise", eventing.GetServiceDescription());

            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());

            MockDriver driver = new MockDriver();
            Assert.IsFalse(driver.IsConnected, "Driver was already connected.");

            string libPath = driver.CalculatePossibleLibDirectory();

            var extensions = new List<object>() {
                new Dictionary<string, object>() {
                    {"name", "SetupCenter" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>() {
                        { "enableMode", "OnePerEnterprise"},
                        { "callbackPortRange", 0 },
                        { "callbackPort", port },
                        { "statusReplyTimeout", 30000}
                    } }
                },
            };

            await driver.Connect(new Dictionary<string, object>() {
                { "sdkVersion", "Test" },
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 10000 },
                { "extensions", extensions.ToArray() }
            });

            Assert.IsTrue(driver.IsConnected, "Driver couldn't connect.");

            var subscriptions = eventing.Service.GetSubscriptions(new Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor()
            {
                Topic = "SIPLACE:OIB:SetupCenter:NotifyNew"
            });

            Assert.IsTrue(subscriptions.FirstOrDefault().Delivery.NotifyTo.Uri.ToString().Equals(
                $"net.tcp://{ip}:{port}/SetupCenterReceiver.ConnectIoT.Service"));
        }

        /// <summary>
        /// Occupies an explicit callbackPort before connecting and expects the connection to fail
        /// rather than fall back to another port.
        /// </summary>
        [TestMethod]
        public async Task DefinedExtensionCallBackPortShouldFail()
        {
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            MockEventingWcfServer eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            configurationServer.RegisterMockService("Enterprise", eventing.GetServiceDescription());

            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());

            MockDriver driver = new MockDriver();
            Assert.IsFalse(driver.IsConnected, "Driver was already connected.");

            string libPath = driver.CalculatePossibleLibDirectory();

            var extensions = new List<object>() {
                new Dictionary<string, object>() {
                    {"name", "SetupCenter" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>() {
                        { "enableMode", "OnePerEnterprise"},
                        { "callbackPortRange", 0 },
                        { "callbackPort", 11000 },
                        { "statusReplyTimeout", 30000}
                    } }
                },
            };

            // Port 11000 is the same value given as callbackPort above; holding it makes the
            // explicitly requested port unavailable.
            TcpListener tcp = new TcpListener(localAddr, 11000);
            tcp.Start();

            // No exception is expected here; failure shows only through IsConnected afterwards.
            await driver.Connect(new Dictionary<string, object>() {
                { "sdkVersion", "Test" },
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 10000 },
                { "extensions", extensions.ToArray() }
            });

            tcp.Stop();

            // No subscription is read back in this test, since a driver that did not connect has
            // none to check.
            Assert.IsFalse(driver.IsConnected, "Driver couldn't connect.");
        }
    }
}
